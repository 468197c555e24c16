/*
 * Holds one inverse-kinematics target entry of a clip. It is serialized as two length-prefixed
 * ASCII strings, the actor name and then the target name, followed by two 16-bit values, the chain
 * index and the target sequence. Read and Write pass the same length and byte-order arguments, so
 * a written record reads back with the same layout. Each setter raises a change notification only
 * when its value differs.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class ClipIKTarget : Serializable
    {
        private string actor_name;
        private string target_name;
        private short ik_chain_index;
        private short ik_chain_target_sequence;
        public ClipIKTarget()
        {
            // A new target starts with actor name "x", an empty target name and both indices at
            // zero, so a fresh instance hands Write no null strings.
            actor_name = "x";
            target_name = "";
            ik_chain_index = 0;
            ik_chain_target_sequence = 0;
        }

        public string ActorName
        {
            get { return actor_name; }
            set
            {
                // String == compares contents, so assigning an equal string raises no
                // notification.
                if (value == actor_name) return;
                actor_name = value;
                this.OnPropertyChanged("ActorName");
            }
        }

        public string TargetName
        {
            get { return target_name; }
            set
            {
                if (value == target_name) return;
                target_name = value;
                this.OnPropertyChanged("TargetName");
            }
        }

        public short IkChainIndex
        {
            get { return ik_chain_index; }
            set
            {
                if (value == ik_chain_index) return;
                ik_chain_index = value;
                this.OnPropertyChanged("IkChainIndex");
            }
        }

        public short IkChainTargetSequence
        {
            get { return ik_chain_target_sequence; }
            set
            {
                if (value == ik_chain_target_sequence) return;
                ik_chain_target_sequence = value;
                this.OnPropertyChanged("IkChainTargetSequence");
            }
        }

        /// <summary>
        /// Reads in the field order Write uses and assigns the backing fields directly, so loading
        /// raises no notifications.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper bsw = new BinaryStreamWrapper(stream);
            this.actor_name = bsw.ReadPascalString(32, System.Text.Encoding.ASCII, ByteOrder.LittleEndian);
            this.target_name = bsw.ReadPascalString(32, System.Text.Encoding.ASCII, ByteOrder.LittleEndian);
            this.ik_chain_index = bsw.ReadInt16();
            this.ik_chain_target_sequence = bsw.ReadInt16();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper bsw = new BinaryStreamWrapper(stream);
            bsw.WritePascalString(actor_name, 32, System.Text.Encoding.ASCII, ByteOrder.LittleEndian);
            bsw.WritePascalString(target_name, 32, System.Text.Encoding.ASCII, ByteOrder.LittleEndian);
            bsw.Write(ik_chain_index);
            bsw.Write(ik_chain_target_sequence);
        }
        /// <summary>
        /// Formats as actor.target, index:sequence; the defaults give "x., 0:0".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}.{1}, {2}:{3}", this.ActorName, this.TargetName, this.IkChainIndex, this.IkChainTargetSequence);
        }
    }

}
