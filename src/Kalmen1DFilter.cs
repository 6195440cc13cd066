/*
 * A constant-velocity Kalman filter for one coordinate. The state is a position and a velocity, P
 * is their 2 by 2 covariance stored in four fields a, b, c and d, and Q is process noise built
 * from the time step and noise level. Callers seed the filter with setState and then alternate two
 * calls. predict advances the state by one time step and grows P by Q. update blends in a measured
 * position weighted by its noise.
 */
using System;

public sealed class Kalmen1DFilter
{
    private double mt;
    private double mt2;
    private double mt2d2;
    private double mt3d2;
    private double mt4d4;

    private double mQa;
    private double mQb;
    private double mQc;
    private double mQd;

    private double mXa;
    private double mXb;
    private double mPa;
    private double mPb;
    private double mPc;
    private double mPd;

    public Kalmen1DFilter(double timeStep, double processNoise)
    {
        // Powers of the time step are computed once; with a step of 1, mt2, mt2d2, mt3d2 and mt4d4
        // are 1, 0.5, 0.5 and 0.25.
        mt = timeStep;
        mt2 = mt * mt;
        mt2d2 = mt2 / 2;
        mt3d2 = mt2 * mt / 2;
        mt4d4 = mt2 * mt2 / 4;

        double tmp = processNoise * processNoise;

        // Q scales the squared noise by t^4/4 for position, t^3/2 for the cross terms and t^2 for
        // velocity.
        mQa = tmp * mt4d4;
        mQb = tmp * mt3d2;
        mQc = mQb;
        mQd = tmp * mt2;

        mPa = mQa;
        mPb = mQb;
        mPc = mQc;
        mPd = mQd;
    }

    public void setState(double position, double velocity, double noise)
    {
        mXa = position;
        mXb = velocity;

        var tmp = noise * noise;

        // The starting covariance has the same shape as Q, built from the given noise instead of
        // the process noise.
        mPa = tmp * mt4d4;
        mPb = tmp * mt3d2;
        mPc = mPb;
        mPd = tmp * mt2;
    }

    public void update(double position, double noise)
    {
        double tran1, tran2, tranc, trand;

        double tmp = noise * noise;

        double error0 = position - mXa;
        // Only position is measured, so the gain divides P's position term by that term plus the
        // measurement variance; e.g. Pa 3 and noise 1 give Ka = 3/4.
        double error1 = mPa + tmp;
        double ans = 1 / error1;
        double Ka = mPa * ans;
        double Kc = mPc * ans;

        mXa = mXa + Ka * error0;
        // Velocity is corrected as well, through the cross-covariance gain Kc.
        mXb = mXb + Kc * error0;

        tran1 = mPa - Ka * mPa;
        tran2 = mPb - Ka * mPb;
        tranc = mPc - Kc * mPa;
        trand = mPd - Kc * mPb;
        mPa = tran1;
        mPb = tran2;
        mPc = tranc;
        mPd = trand;
    }

    public void predict(double acceleration)
    {
        mXa = mXa + mXb * mt + acceleration * mt2d2;
        mXb = mXb + acceleration * mt;

        double error00 = mPd * mt;
        double error01 = mPb + error00;
        double error10 = mPc + error00;

        mPa = mPa + mt * (mPc + error01) + mQa;
        mPb = error01 + mQb;
        mPc = error10 + mQc;
        mPd = mPd + mQd;
    }

    public double getPosition()
    {
        return mXa;
    }

    public double getVelocity()
    {
        return mXb;
    }

    public double getAccuracy()
    {
        // Returns sqrt(Pd) divided by the time step, which is taken from the velocity variance
        // term.
        return Math.Sqrt(mPd / mt2);
    }
}
