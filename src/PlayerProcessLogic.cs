/*
 * BaseProcess defines the lifecycle every player process follows, all driven by
 * PlayerControlController: Init stores the shared data, then Start, then Update each frame, then
 * Destroy. InitProcess does nothing beyond storing the data.
 */
using UnityEngine;
using engine.helpers;
using engine.input;

public abstract class BaseProcess
{
    protected ProcessSharedData _data;

    public virtual void Init(ProcessSharedData data)
    {
        _data = data;
    }

    public virtual void Start()
    {

    }

    public abstract void Update();

    public virtual void Destroy()
    {
    }
}

public sealed class InitProcess : BaseProcess
{
    public override void Init(ProcessSharedData data)
    {
        base.Init(data);
        InitByPlayerType();
    }

    public override void Update()
    {
    }

    void InitByPlayerType()
    {
        if (_data.typePlayer == ProcessSharedData.TypePlayer.My)
        {
        }
    }
}
