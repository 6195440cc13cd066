using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Watches the drag samples of DragDropHandler from startId on and tells when they have drawn a
/// full circle. Each Check reads only the samples added since the last one.
/// </summary>
public class CircleChecker
{
    public enum Result
    {
        FALSE,
        DELETE,
        CIRCLE_CLOCKWISE,
        CIRCLE_COUNTERCLOCKWISE,
    }

    // A circle must be drawn within this time and be at least this long (UICatch units, screen
    // height 1920), so that jitter of the finger is no circle.
    private const float MaxSeconds = 1.5f;
    private const float MinLength = 300f;

    /// <summary>
    /// Index of the first sample of this checker in DragDropHandler.Positions.
    /// </summary>
    public int startId;

    private int _nextId = -1;
    private Vector3 _lastDirection;
    private float _turn;
    private float _length;

    public CircleChecker()
    {
    }

    /// <summary>
    /// FALSE while no circle is drawn yet, DELETE once none can be any more, otherwise the way
    /// round (screen y up: a positive turn is counter-clockwise).
    /// </summary>
    public Result Check()
    {
        List<DragDropHandler.PosTimePair> positions = DragDropHandler.Get.Positions;
        if (startId >= positions.Count)
            return Result.DELETE;
        if (_nextId < 0)
            _nextId = startId + 1;

        for (; _nextId < positions.Count; _nextId++)
        {
            Vector3 direction = positions[_nextId].Position - positions[_nextId - 1].Position;
            if (direction.sqrMagnitude < 1e-6f)
                continue;

            if (_length > 0f)
            {
                float cross = _lastDirection.x * direction.y - _lastDirection.y * direction.x;
                float dot = _lastDirection.x * direction.x + _lastDirection.y * direction.y;
                _turn += Mathf.Atan2(cross, dot);
            }
            _lastDirection = direction;
            _length += direction.magnitude;
        }

        if (Mathf.Abs(_turn) >= 2f * Mathf.PI && _length >= MinLength)
            return _turn > 0f ? Result.CIRCLE_COUNTERCLOCKWISE : Result.CIRCLE_CLOCKWISE;

        if (positions[positions.Count - 1].Time - positions[startId].Time > MaxSeconds)
            return Result.DELETE;

        return Result.FALSE;
    }
}
