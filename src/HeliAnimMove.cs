using UnityEngine;

public class HeliAnimMove : MonoBehaviour
{
		public Transform target;
		public float speed;

		private int counter = 1;
		// Use this for initialization
		void Start ()
		{


		}
	
		// Update is called once per frame
		void Update ()
		{
			

				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target.position, step);
		
		
		
		



		}
}
