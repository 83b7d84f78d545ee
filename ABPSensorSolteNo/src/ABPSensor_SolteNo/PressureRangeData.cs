/*
 * Holds one pressure range as text, together with the lowest and highest output values that belong
 * to it. The class has no logic of its own, only three get-and-set properties over private fields.
 */
namespace ABPSensor_SolteNo
{
    using System;

    /// <summary>
    /// Class for Pressure Range Data 
    /// </summary>
    internal class PressureRangeData
    {
        #region private properties
        private string rangeValue;
        private double outputMin;
        private double outputMax;
        #endregion
        #region public properties
        public string RangeValue
        {
            get { return rangeValue; }
            set { rangeValue = value; }
        }

        public double OutputMin
        {
            get { return outputMin; }
            set { outputMin = value; }
        }

        public double OutputMax
        {
            get { return outputMax; }
            set { outputMax = value; }
        }
        #endregion
    }
}
