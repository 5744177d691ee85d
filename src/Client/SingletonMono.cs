using UnityEngine;

namespace Client
{
	// Keeps the one instance of T. Singleton stays null until that component's Awake has run.
	public class SingletonMono<T> : MonoBehaviour where T : SingletonMono<T>
	{
		public static T Singleton { get; private set; }

		private GameObject mCachedGameObject;

		public GameObject cachedGameObject
		{
			get
			{
				if( mCachedGameObject == null )
					mCachedGameObject = gameObject;

				return mCachedGameObject;
			}
		}

		protected virtual void Awake()
		{
			Singleton = (T)this;
		}
	}
}
