// Stand-in for the engine's Android Java bridge: there is no Java side, so each call is recorded for the host and answered with what the host set.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return CallStatic<ReturnType>(methodName, args);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			EngineHost.JavaCalls.Add(new EngineHost.JavaCall(className, methodName, args));
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
			return EngineHost.JavaReturn<ReturnType>(methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
