/*
 * Smooths device GPS fixes with two independent one-dimensional Kalman filters, one for latitude
 * and one for longitude, each tracking position and velocity in degrees.
 * ProcessLocationInfoForMobile ignores fixes that moved no more than EpsilonGPS degrees on both
 * axes. For accepted fixes it converts the reported horizontal accuracy from metres to degrees as
 * measurement noise and updates both filters. It publishes the smoothed position, an accuracy in
 * metres and the seconds since the last accepted fix, then reports the raw distance moved and that
 * time through CallbackChangeLocation. The desktop path sets coordinates directly without
 * filtering.
 */
using System;
using UnityEngine;

public sealed class GPSKalmanFilter
{
    public readonly static double EpsilonGPS = 0.00001;
    /// <summary>
    /// About 111 km per degree; GetDiffInMeters applies this same factor to both axes.
    /// </summary>
    public readonly static double DEG_TO_METER = 111225;
    public readonly static double METER_TO_DEG = 1 / DEG_TO_METER;

    private static readonly double TIME_STEP = 1;
    /// <summary>
    /// A process noise of 4 metres, expressed in degrees.
    /// </summary>
    private static readonly double COORDINATE_NOISE = 4 * METER_TO_DEG;
    private static readonly double ALTITUDE_NOISE = 10;

    private Kalmen1DFilter mLatitudeTracker;
    private Kalmen1DFilter mLongitudeTracker;

    private double _oldLatitude { get; set; }
    private double _oldLongitude { get; set; }
    private double _oldTimestamp { get; set; }

    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double Accuracy { get; set; }

    public float TimeMovingSec { get; private set; }
    public Action<float, float> CallbackChangeLocation = (diffMeters, diffTime) => { };

    public void ProcessLocationInfoForDesktop(float x, float y)
    {
        Latitude = x;
        Longitude = y;
        Accuracy = 0.0;
    }

    public void ProcessLocationInfoForMobile(LocationInfo locationInfo)
    {
        // On the first fix the old values are 0, so any location away from 0,0 passes.
        if (!IsLocationChange(locationInfo))
            return;

        var accuracy = locationInfo.horizontalAccuracy;
        double newCoordinate = locationInfo.latitude;
        double newNoise = accuracy * METER_TO_DEG;

        // Measured against the previous raw fix, before the old values are overwritten below.
        float diff = GetDiffInMeters(locationInfo);

        if (mLatitudeTracker == null)
        {
            mLatitudeTracker = new Kalmen1DFilter(TIME_STEP, COORDINATE_NOISE);
            // Each filter is seeded at its first coordinate with zero velocity.
            mLatitudeTracker.setState(newCoordinate, 0, newNoise);
        }

        // predict(0) assumes no acceleration and always steps by TIME_STEP, whatever the real
        // interval between fixes.
        mLatitudeTracker.predict(0);
        mLatitudeTracker.update(newCoordinate, newNoise);

        newCoordinate = locationInfo.longitude;
        // A degree of longitude shrinks by cos(latitude), so the same metres are more degrees.
        newNoise = accuracy / Math.Cos(locationInfo.latitude * Mathf.Deg2Rad) * METER_TO_DEG;

        if (mLongitudeTracker == null)
        {
            mLongitudeTracker = new Kalmen1DFilter(TIME_STEP, COORDINATE_NOISE);
            mLongitudeTracker.setState(newCoordinate, 0, newNoise);
        }

        mLongitudeTracker.predict(0);
        mLongitudeTracker.update(newCoordinate, newNoise);

        _oldLatitude = locationInfo.latitude;
        _oldLongitude = locationInfo.longitude;

        // On the first accepted fix the old timestamp equals the current one, so TimeMovingSec
        // starts at 0.
        if (_oldTimestamp == 0)
            _oldTimestamp = locationInfo.timestamp;

        TimeMovingSec = (float)(locationInfo.timestamp - _oldTimestamp);
        _oldTimestamp = locationInfo.timestamp;

        // A second predict advances each estimate one step by the filter's velocity before it is
        // read.
        mLatitudeTracker.predict(0);
        Latitude = mLatitudeTracker.getPosition();
        mLongitudeTracker.predict(0);
        Longitude = mLongitudeTracker.getPosition();
        // The reported accuracy comes from the latitude filter only, converted from degrees to
        // metres.
        Accuracy = (float)(mLatitudeTracker.getAccuracy() * DEG_TO_METER);

        CallbackChangeLocation(diff, TimeMovingSec);
    }

    bool IsLocationChange(LocationInfo locationInfo)
    {
        return (Math.Abs(locationInfo.latitude - _oldLatitude) > EpsilonGPS) || (Math.Abs(locationInfo.longitude - _oldLongitude) > EpsilonGPS);
    }

    float GetDiffInMeters(LocationInfo locationInfo)
    {
        // Each axis uses the same metres-per-degree factor; e.g. a 0.00003 degree latitude change
        // alone gives about 3.34 metres.
        float diffLat = (float)(Math.Abs(locationInfo.latitude - _oldLatitude) * DEG_TO_METER);
        float diffLon = (float)(Math.Abs(locationInfo.longitude - _oldLongitude) * DEG_TO_METER);

        return Mathf.Sqrt(diffLat * diffLat + diffLon * diffLon);
    }
}
