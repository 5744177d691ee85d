/*
 * An empty component; NativePlugins.device gives an instance on its GameObject.
 */
using UnityEngine;

namespace Client.NativePlugin
{
	public class Device : MonoBehaviour
	{
	}
}
