using System;

namespace engine.operations
{
    /// <summary>
    /// Step of the operations queue. OperationsManager calls Update once a frame until IsDone;
    /// a subclass does its work there and sets IsDone (and Failed when the work failed).
    /// </summary>
    public abstract class BaseOperation
    {
        public bool Failed { get; protected internal set; }

        internal bool IsDone { get; set; }

        protected internal abstract void Update();

        /// <summary>
        /// One Update; an exception is logged and ends the operation as failed.
        /// </summary>
        internal void Step()
        {
            try
            {
                Update();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                Failed = true;
                IsDone = true;
            }
        }
    }
}
