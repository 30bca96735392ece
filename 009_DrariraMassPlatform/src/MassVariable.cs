/*
 * Holds one step's variable settings, with VarValue starting at Int32.MinValue and a scale Rate
 * that reads as 10 for the force and distance variable types.
 */
using System;

namespace Drarira.Mass.Platform
{
    [Serializable]
    public class MassVariable : IMassVariable, ICloneable
    {
        float _rate = 1f;
        public MassVariable()
        {
            this.VarValue = Int32.MinValue;
        }

        public int StepNo { get; set; }
        public string Code { get; set; }
        public int VarType { get; set; }
        public int StepTime { get; set; }
        public int JudgedValueType { get; set; }
        public int JudgedValue { get; set; }
        public int VarValue { get; set; }

        public float Rate
        {
            get
            {
                VarDataType type = (VarDataType)this.VarType;
                switch (type)
                {
                    case VarDataType.Force1:
                    case VarDataType.Force2:
                    case VarDataType.Force3:
                    case VarDataType.Force4:
                    case VarDataType.Force5:
                    case VarDataType.Force6:
                    case VarDataType.DistanceDispl:
                    case VarDataType.DistanceExtensometer:
                    case VarDataType.DistanceTigenthDispl:
                        // Storing into the field means a value given through the setter is
                        // replaced on read for these types; for example, Rate set to 2 with
                        // VarType Force1 still reads 10.
                        _rate = 10f;
                        break;
                    default:
                        break;
                }
                // For other types, the last stored value is returned, which is 1 unless the setter
                // changed it.
                return _rate;
            }

            set
            {
                this._rate = value;
            }
        }
        public object Clone()
        {
            // The copy is shallow, but every member is an int, float or string, so the clone
            // shares nothing mutable.
            return this.MemberwiseClone();
        }
        /// <summary>
        /// xml文件序列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Any string formatting of this object yields the full XML text rather than a short
            // label.
            string readFileString = SerializeUtil.SerializeXml(this);
            return readFileString;
        }
    }
}
