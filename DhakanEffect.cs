/*
 * Rotates the object once toward angle on the axis key named by rotationAlong, overshooting and
 * settling back, then after time plus delay seconds sends postActionName to targetObject when both
 * are set.
 */
using UnityEngine;
using System.Collections;

public class DhakanEffect : MonoBehaviour {

	
		public string rotationAlong;
		public float angle;
		public float speed;
		public float time;
		public GameObject targetObject; 
		public string postActionName;
		public float delay;
		void Start() { 

				iTween.RotateTo(gameObject,iTween.Hash (rotationAlong,angle,"speed",speed,"time",time,"easeType",iTween.EaseType.easeOutBack,"delay",delay));
				StartCoroutine(postActionCall());
		}

		void Update() {

		}

		IEnumerator postActionCall()
		{
				yield return new WaitForSeconds(time+delay);
				if(targetObject && !postActionName.Equals(string.Empty))
				{
						targetObject.SendMessage(postActionName);

				}
		}

}
