/*
 * Extends the base serializer contract with type-level hooks: checking for and running callbacks
 * of a given kind, and optionally creating instances while reading.
 */
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(TypeModel.CallbackType callbackType);
        bool CanCreateInstance();
        object CreateInstance(ProtoReader source);
        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
    }
}
