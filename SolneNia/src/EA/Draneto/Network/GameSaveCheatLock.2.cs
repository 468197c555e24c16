using ProtoBuf;

namespace EA.Draneto.Network
{
}
