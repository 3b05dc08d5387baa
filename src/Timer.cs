using UnityEngine;

/// <summary>
/// Repeating countdown of Time seconds. It uses the delta passed to Update, or realtimeSinceStartup
/// when RealTime is set.
/// </summary>
public class Timer
{
	public delegate void TimeDelegate();
	public event TimeDelegate TimeIsUpEvent;
	
	private float remainingTime, timeToTime, nextTime;
	
	/// <summary>
	/// Is the timer active?
	/// </summary>
	private bool active = true;
	public float RemainingTime
	{
		get{ return remainingTime; }
	}
	
	/// <summary>
	/// Changes only the current cycle; later cycles still run for the full Time.
	/// </summary>
	public void LoadRemainingTime(float time)
	{
		if(RealTime)
		{
			nextTime = UnityEngine.Time.realtimeSinceStartup + time;
			remainingTime = time;
		}
		else
		{
			remainingTime = time;
		}
	}
	
	public float Time
	{
		get{ return timeToTime; }
		set
		{
			timeToTime = value;
			ResetTime();
		}
	}
	
	public bool Active
	{
		get{ return active; }
		set
		{
			// update and restart the timer if it has been activated
			bool wasActive = active;
			active = value;
			// Only a false-to-true change re-anchors the real-time deadline. Remaining time in
			// scaled mode is kept.
			if(active && !wasActive)
			{
				nextTime = UnityEngine.Time.realtimeSinceStartup + timeToTime;
			}
			
			if(UpdatingMono != null)
			{
				UpdatingMono.enabled = active;
			}
		}
	}
	
	private MonoBehaviour mono;
	public MonoBehaviour UpdatingMono
	{
		get { return mono; }
		set
		{
			mono = value;
			mono.enabled = Active;
		}
	}
	
	private bool autoOff = true;
	public bool AutoOff
	{
		get{ return autoOff; }
		set{ autoOff = value; }
	}
		
	private bool realTime;
	public bool RealTime
	{
		get{ return realTime; }
		set { realTime = value; }
	}
	
	public void Update(float tpf)
	{
		if (! Active) return;

		if(RealTime)
		{
			remainingTime = nextTime - UnityEngine.Time.realtimeSinceStartup;
		}
		else
		{
			remainingTime -= tpf;
		}
		
		// Adds one period instead of resetting, so overshoot carries over: Time 2 and remaining
		// -0.3 give 1.7. At most one tick fires per Update.
		if(remainingTime <= 0)
		{
			if(RealTime)
			{
				nextTime += timeToTime;
				remainingTime += timeToTime;
			}
			else
			{
				remainingTime += timeToTime;
			}
			
			// Turned off before the event, so a handler can switch it back on.
			if (AutoOff) Active = false;
			if(TimeIsUpEvent != null) TimeIsUpEvent();
		}
	}
	
	public void ResetTime()
	{
		if(RealTime)
		{
			nextTime = UnityEngine.Time.realtimeSinceStartup + timeToTime;
			remainingTime = timeToTime;
		}
		else
		{
			remainingTime = timeToTime;
		}
	}
	
	public void RemapTime(float newTime)
	{
		// Keeps the cycle's start and steps forward by whole new periods past now. Start 10, new
		// time 3, now 18 gives next 19, remaining 1.
		if(RealTime)
		{
			// move the original start time remember it
			float originalStart = nextTime - timeToTime;
			
			// go from start
			timeToTime = newTime;
			nextTime = originalStart + timeToTime;
			
			// move forward until the next time is beyond the realtime
			while(nextTime <= UnityEngine.Time.realtimeSinceStartup)
			{
				nextTime += timeToTime;
			}
			
			// the remaining time is the difference between next time and the current time
			remainingTime = nextTime - UnityEngine.Time.realtimeSinceStartup;
		}
		else
		{
			float divisor;
			if(Time != 0)
			{
				divisor = Time;
			}
			else
			{
				divisor = 1;
				Debug.LogWarning("Beware: Time was ZERO!");
			}
			// Scales the remaining time by newTime / Time. Remaining 1 of 4 with new time 8
			// becomes 2. With Time 0 the divisor is 1.
			float scaledRemaining = remainingTime * (newTime / divisor);
			timeToTime = newTime;
			remainingTime = scaledRemaining;
		}
	}
}
