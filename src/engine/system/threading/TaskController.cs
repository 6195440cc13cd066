using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using engine.unity;

namespace engine.system.threading
{
    /// <summary>
    /// Runs work for ActionStreetMap: background tasks on the thread pool, main-thread tasks in
    /// the next Update, in the order they were added.
    /// </summary>
    public class TaskController : MonoSingleton<TaskController>
    {
        readonly Queue<Action> _mainThreadTasks = new Queue<Action>();

        public void AddBackgroundThreadTask(Action process)
        {
            Task.Run(process).ContinueWith(task => Console.Error.WriteLine(task.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        public void AddMainThreadTask(Action process)
        {
            lock (_mainThreadTasks)
            {
                _mainThreadTasks.Enqueue(process);
            }
        }

        void Update()
        {
            Action[] tasks;
            lock (_mainThreadTasks)
            {
                tasks = _mainThreadTasks.ToArray();
                _mainThreadTasks.Clear();
            }
            foreach (Action task in tasks)
            {
                task();
            }
        }
    }
}
