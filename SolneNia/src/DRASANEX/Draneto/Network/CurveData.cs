/*
 * Defines a protobuf-net message holding one input and output point as two required floats, so
 * both are written even when zero. Setters store a changed value and call OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Xml.Serialization;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class CurveData : BRADATOProtoBuf, IExtensible
    {
        private float _input_value;
        private float _output_value;
        private IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public float input_value
        {
            get
            {
                return _input_value;
            }
            set
            {
                CurveData curveData = this;
                // Both floats are widened to double for the comparison. Assigning -0.0 over 0.0
                // compares equal and is ignored, while NaN never equals itself, so assigning NaN
                // always stores it.
                if ((double)this._input_value == (double)value)
                    return;
                this._input_value = value;
                curveData.OnPropertyChanged("input_value");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public float output_value
        {
            get
            {
                return _output_value;
            }
            set
            {
                CurveData curveData = this;
                if ((double)this._output_value == (double)value)
                    return;
                this._output_value = value;
                curveData.OnPropertyChanged("output_value");
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }
}
