/*
 * Implements the threading hooks by queueing each action on the TaskController singleton, either
 * as a background task or as a main-thread task.
 */
using ActionStreetMap.Infrastructure.Utilities;
using engine.system.threading;
using engine.unity;

public class ASMThreadingHelper : IThreadingHelper
{
	public void RunInBackgroundThread(System.Action process)
	{
		MonoSingleton<TaskController>.Get.AddBackgroundThreadTask(process);
	}
	public void RunInMainThread(System.Action process)
	{
		MonoSingleton<TaskController>.Get.AddMainThreadTask(process);
	}
}
