using UnityEngine;

namespace Ralvoro.Google.Billing
{
	public enum AndroidDialogResult
	{
		/**
		 * User clicked on Yes Button
		 */
		YES,
		
		/**
		 * User clicked on No Button
		 */
		NO,
		
		/**
		 *  User clicked on Rate it button
		 */
		RATED,
		
		/**
		 * User clicked on Rate it later button 
		 */
		REMIND,
		
		/**
		 * User clicked on No Thanks button
		 */
		DECLINED,

		CLOSED
	}
}
