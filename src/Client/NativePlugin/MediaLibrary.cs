/*
 * An empty component; NativePlugins.mediaLibrary reuses one already on its GameObject.
 */
using UnityEngine;

namespace Client.NativePlugin
{
	public class MediaLibrary : MonoBehaviour
	{
	}
}
