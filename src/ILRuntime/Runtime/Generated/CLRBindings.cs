namespace ILRuntime.Runtime.Generated
{
    public class CLRBindings
    {
        /// <summary>
        /// Registers every generated binding with the app domain. The host calls this once, before
        /// any script runs.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ali_unity_rtc_IAliRtcEngine_Binding.Register(app);
        }
    }
}
