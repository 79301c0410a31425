// Plain stand-in for Prime31's TransitionKit, a screen effect: the transition is printed.
using UnityEngine;

namespace Prime31.TransitionKit
{
	public class WindTransition
	{
		public int nextScene;
		public float duration;
		public float size;
	}

	public class TransitionKit
	{
		public static readonly TransitionKit instance = new TransitionKit();

		public void transitionWithDelegate(WindTransition transition)
		{
			Engine.Print("TransitionKit: wind, " + transition.duration + " s, next scene " + transition.nextScene);
		}
	}
}
