namespace Zenrilin.Utils
{
    /// <summary>
    /// Direction of MathUtils.RoundByStep.
    /// </summary>
    public enum RoundByStepType
    {
        None = 0,
        ROUND_UP,
        ROUND_DOWN,
        ROUND_COMERCIAL
    }
}
