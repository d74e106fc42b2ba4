using UnityEngine;

    public class LissajousOrbit : MonoBehaviour
    {
        //parameters
        //increasing speed parameter results that curve will change faster
        public float speedHorizontal;
        public float speedVertical;

        //increasing amplitude parameters results in a wider curve
        public float amplitudeHorizontal;
        public float amplitudeVertical;

		public float maxTime;

        //current angle -recommended values between 0 - 360
        float angleX;
        float angleY;

        Vector3 lastPosition;

		private float curAmplitudeHorizontal;
		private float curAmplitudeVertical;
		private float startTime;

        // Use this for initialization
        void Start()
        {
			// Amplitudes begin at zero so the object starts exactly where it was placed.
			curAmplitudeHorizontal = 0;
			curAmplitudeVertical = 0;
			startTime = Time.time;
            lastPosition = GetNewPos();
        }


        // Update is called once per frame
        void Update()
        {
			// Both amplitudes grow linearly to full size over maxTime seconds, then hold.
			float t = (Time.time - startTime) / maxTime;
			if (t > 1)
			{
				t = 1;
			}
			curAmplitudeHorizontal = amplitudeHorizontal * t;
			curAmplitudeVertical = amplitudeVertical * t;

            Vector3 newpos = GetNewPos();
            // Only the change in offset is applied, so other movement of this object is kept.
            transform.position += newpos - lastPosition;//move the object but not teleport it
            lastPosition = newpos;

            // Each angle advances by speed times deltaTime; e.g. 90 degrees per second at 60 fps
            // adds 1.5 degrees a frame.
            angleX = Mathf.MoveTowardsAngle(angleX, angleX + speedHorizontal * Time.deltaTime, speedHorizontal * Time.deltaTime);
            angleY = Mathf.MoveTowardsAngle(angleY, angleY + speedVertical * Time.deltaTime, speedVertical * Time.deltaTime);
        }

        //calculate new position from angles
        Vector3 GetNewPos()
        {
            Vector3 tmppos;
            tmppos.x = Mathf.Sin((angleX) * Mathf.Deg2Rad) * curAmplitudeHorizontal;
            tmppos.y = Mathf.Sin((angleY) * Mathf.Deg2Rad) * curAmplitudeVertical;
            tmppos.z = 0;
            return tmppos;
        }
    }
