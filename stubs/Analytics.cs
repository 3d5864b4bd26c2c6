// Stand-in for the Flurry analytics service: events are printed, not sent.
namespace Analytics {

	public class MonoSingleton<T> where T : new () { public static T Instance = new T (); }

	public class Flurry { public void LogEvent (string eventName) => System.Console.WriteLine ("Flurry event: " + eventName); }
}
