using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Net.Package
{
    /// <summary>
    /// A message from the server. Its body holds its public fields in the order they are declared, each
    /// an Int32; an array field is its length and then its elements, each read the same way.
    /// </summary>
    public abstract class ProtocolBase
    {
        public void Read(BinaryReader reader) => ReadFields(this, reader);

        /// <summary>What the message does on the main loop.</summary>
        public virtual void Execute() => Debug.Log(GetType().Name + " has no handler here");

        static void ReadFields(object target, BinaryReader reader)
        {
            foreach (var field in target.GetType().GetFields().OrderBy(f => f.MetadataToken))
            {
                if (!field.FieldType.IsArray)
                {
                    field.SetValue(target, reader.ReadInt32());
                    continue;
                }
                var type = field.FieldType.GetElementType();
                var array = Array.CreateInstance(type, reader.ReadInt32());
                for (var i = 0; i < array.Length; i++)
                {
                    var element = Activator.CreateInstance(type);
                    ReadFields(element, reader);
                    array.SetValue(element, i);
                }
                field.SetValue(target, array);
            }
        }
    }
}
