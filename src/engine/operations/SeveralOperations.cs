namespace engine.operations
{
    /// <summary>
    /// Runs its operations in order, one step a frame; a failed one does not stop the rest, and
    /// the whole fails when any of them failed.
    /// </summary>
    public class SeveralOperations : BaseOperation
    {
        readonly BaseOperation[] _operations;
        int _current;

        public SeveralOperations(params BaseOperation[] operations)
        {
            _operations = operations;
        }

        protected internal override void Update()
        {
            if (_current < _operations.Length)
            {
                BaseOperation operation = _operations[_current];
                operation.Step();
                if (operation.IsDone)
                {
                    Failed |= operation.Failed;
                    _current++;
                }
            }
            IsDone = _current >= _operations.Length;
        }
    }
}
