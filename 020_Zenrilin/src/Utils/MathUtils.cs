using System;

namespace Zenrilin.Utils
{
    public static class MathUtils
    {
        /// <summary>
        /// Rounds aValue to a multiple of aStep shifted by aZeroShift: the result is
        /// n * aStep + aZeroShift, with n chosen up, down or to the nearest (halves away from
        /// zero). E.g. step 1 and shift 0.90 give prices ending in .90, step 10 and shift 9 prices
        /// ending in 9. None, or a step that is not positive, returns aValue unchanged.
        /// </summary>
        public static decimal RoundByStep(decimal aValue, decimal aStep, RoundByStepType aRoundType, decimal aZeroShift = 0m)
        {
            if (aRoundType == RoundByStepType.None || aStep <= 0m)
                return aValue;
            decimal steps = (aValue - aZeroShift) / aStep;
            switch (aRoundType)
            {
                case RoundByStepType.ROUND_UP:
                    steps = Math.Ceiling(steps);
                    break;
                case RoundByStepType.ROUND_DOWN:
                    steps = Math.Floor(steps);
                    break;
                default:
                    steps = Math.Round(steps, MidpointRounding.AwayFromZero);
                    break;
            }
            return steps * aStep + aZeroShift;
        }
    }
}
