/*
 * Gives MonoBehaviourTool subclasses Sirenix serialization, which covers fields Unity's own
 * serializer skips. Unity keeps only the hidden serializationData blob, and the two callbacks move
 * data between that blob and the object's fields. The protected virtual hooks let subclasses
 * react.
 */
using UnityEngine;
using Sirenix.Serialization;
using Sirenix.Utilities;

namespace org.ElvoMex.Tools
{
    public abstract class SerializedMonoBehaviourTool : org.ElvoMex.Core.MonoBehaviourTool, ISerializationCallbackReceiver, ISupportsPrefabSerialization
    {
        [SerializeField, HideInInspector]
        private SerializationData serializationData;

        SerializationData ISupportsPrefabSerialization.SerializationData
        {
            get { return this.serializationData; }
            set { this.serializationData = value; }
        }

        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            // Returns early when Unity treats the object as destroyed, so no data is read into it.
            if (this.SafeIsUnityNull()) return;

            UnitySerializationUtility.DeserializeUnityObject(this, ref this.serializationData);
            this.OnAfterDeserialize();
        }

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {
            if (this.SafeIsUnityNull()) return;

            // The subclass hook runs first, so whatever it sets up is written into the blob.
            this.OnBeforeSerialize();
            UnitySerializationUtility.SerializeUnityObject(this, ref this.serializationData);
        }
        protected virtual void OnAfterDeserialize()
        { }
        protected virtual void OnBeforeSerialize()
        { }
    }
}
