// Stand-in for the Unity engine (not Unity): an Animator that plays clips the host defines, each a
// length, looping or not, and events that send their method name to the object.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip
	{
		public string name;
		public float length;
		public bool isLooping;
		public List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent animationEvent)
		{
			events.Add(animationEvent);
		}
	}

	/// <summary>The first clip plays while the object is active, from its start each time it is shown.</summary>
	public class Animator : Behaviour
	{
		public List<AnimationClip> clips = new List<AnimationClip>();
		AnimationClip playing;
		float clipTime;
		string trigger;
		int lastFrame = -1;

		public void SetTrigger(string name)
		{
			trigger = name;
		}

		internal void Tick()
		{
			if (lastFrame != Time.frameCount - 1)
				Play(clips.FirstOrDefault());
			lastFrame = Time.frameCount;
			if (trigger != null)
				Play(clips.FirstOrDefault(c => c.name == trigger));
			trigger = null;
			if (playing == null)
				return;
			float from = clipTime;
			clipTime += Time.deltaTime;
			Fire(from, clipTime);
			while (playing.isLooping && playing.length > 0 && clipTime >= playing.length)
			{
				clipTime -= playing.length;
				Fire(-1, clipTime);
			}
		}

		void Play(AnimationClip clip)
		{
			playing = clip;
			clipTime = 0;
		}

		void Fire(float from, float to)
		{
			foreach (AnimationEvent e in playing.events.ToList())
			{
				if (e.time > from && e.time <= to && gameObject.activeInHierarchy)
					gameObject.SendMessage(e.functionName);
			}
		}
	}
}
