/*
 * Gives press feedback by shrinking the tapped cell to 95% for 0.13 seconds, and returns its
 * GameObject name parsed as an integer, which throws on non-numeric names.
 */
using UnityEngine;
using System.Collections;
public class C_Cell : MonoBehaviour
{
    public int f_Click()
    {
        this.transform.localScale = new Vector3(0.95f, 0.95f, 1f);
        StartCoroutine("Scale");
        return int.Parse(this.gameObject.name);
    }
    IEnumerator Scale()
    {
	    yield return new WaitForSeconds(0.13f);
        this.transform.localScale = Vector3.one;
    }
}
