/*
 * Lazily attaches native plugin components to the singleton's game object behind static
 * properties; the shared helper reuses an attached component, otherwise adds the "OSX"-suffixed
 * type from T's assembly if present, otherwise T itself.
 */
using UnityEngine;

namespace Client
{
	public class NativePlugins : SingletonMono<NativePlugins>
	{
		/// <summary>
		/// Cached after first access so later reads skip the lookup.
		/// </summary>
		private static Client.NativePlugin.MediaLibrary mMediaLibrary;
		private static Client.NativePlugin.Device mDevice;
		private static Client.NativePlugin.SystemDialog mSystemDialog;

		public static NativePlugin.MediaLibrary mediaLibrary
		{
			get
			{
				// With no live singleton there is no game object to attach to, so callers get
				// null.
				if( Singleton == null )
					return null;

				if( mMediaLibrary == null )
					mMediaLibrary = Singleton.AddComponentBasedOnPlatformOnlyIfRequired<NativePlugin.MediaLibrary>();

				return mMediaLibrary;
			}
		}

		public static NativePlugin.Device device
		{
			get
			{
				if( Singleton == null )
					return null;

				if( mDevice == null )
					mDevice = Singleton.AddComponentBasedOnPlatformOnlyIfRequired<NativePlugin.Device>();

				return mDevice;
			}
		}

		public static NativePlugin.SystemDialog systemDialog
		{
			get
			{
				if( Singleton == null )
					return null;

				if( mSystemDialog == null )
					mSystemDialog = Singleton.AddComponentBasedOnPlatformOnlyIfRequired<NativePlugin.SystemDialog>();

				return mSystemDialog;
			}
		}

		//加载原生插件
		T AddComponentBasedOnPlatformOnlyIfRequired<T>() where T:MonoBehaviour
		{
			// Reusing an attached component stops repeated calls from adding duplicates.
			T component = GetComponent<T>();
			if( component != null )
				return component;

			System.Type type = typeof( T );

			string typeName = type.ToString();
			// For Client.NativePlugin.Device this looks up Client.NativePlugin.DeviceOSX.
			string platformTypeName = typeName + "OSX";
			if( !string.IsNullOrEmpty( platformTypeName ) )
			{
				var platformType = type.Assembly.GetType( platformTypeName,false );
				if( platformType != null )
					component = cachedGameObject.AddComponent( platformType ) as T;
				// Covers a missing variant, or one not deriving from T, whose cast gave null.
				if( component == null )
					component = cachedGameObject.AddComponent( type ) as T;
				return component;
			}
			else
			{
				return cachedGameObject.AddComponent<T>();
			}
		}
	}
}
