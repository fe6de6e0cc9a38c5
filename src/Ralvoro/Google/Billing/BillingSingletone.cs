/*
 * Gives each billing component type T one shared instance, found or made on first use. The first
 * read of instance searches the scene for a T. If there is none, it creates a new GameObject named
 * after the type and adds a T to it. IsDestroyed is true while that cached reference is null.
 */
using UnityEngine;

namespace Ralvoro.Google.Billing
{
    public abstract class BillingSingletone<T> : BillingEventDispatcher where T : MonoBehaviour
    {
        private static T m_instance = null;

        public static T instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = FindObjectOfType(typeof(T)) as T;
                    if (m_instance == null)
                    {
                        m_instance = new GameObject().AddComponent<T>();
                        m_instance.gameObject.name = m_instance.GetType().Name;
                    }
                }

                return m_instance;
            }

        }

        public static bool IsDestroyed
        {
            get { return m_instance == null; }
        }

        protected BillingSingletone() { }
    }
}
