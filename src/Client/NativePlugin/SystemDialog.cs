/*
 * An empty component that NativePlugins.systemDialog gives as an instance.
 */
using UnityEngine;

namespace Client.NativePlugin
{
	public class SystemDialog : MonoBehaviour
	{
	}
}
