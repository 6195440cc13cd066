using UnityEngine;

namespace engine.input
{
    /// <summary>
    /// One virtual input axis: a value (value times sensitivity) or a pointer position whose move
    /// since the last update is DeltaPosition, scaled by sensitivity per screen width.
    /// </summary>
    public class VirtualInputAxis
    {
        bool _hasPosition;

        public VirtualInputAxis(int id)
        {
            Id = id;
        }

        internal int Id { get; }

        public float AxisValue { get; private set; }

        public Vector3 Position { get; private set; }

        public Vector3 DeltaPosition { get; private set; }

        public void Update(float value, float sensitivity)
        {
            AxisValue = value * sensitivity;
        }

        public void Update(Vector3 position, float sensitivity)
        {
            // The first position of a drag has no move yet.
            DeltaPosition = _hasPosition ? (position - Position) * (sensitivity / Screen.width) : Vector3.zero;
            Position = position;
            _hasPosition = true;
        }

        /// <summary>
        /// Ends the drag and zeroes the value; the next position starts a new drag.
        /// </summary>
        public void Reset()
        {
            AxisValue = 0f;
            DeltaPosition = Vector3.zero;
            _hasPosition = false;
        }
    }
}
