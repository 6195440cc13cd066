using System.Collections.Generic;
using ProtoBuf;

// Localized text by language code ("en", "ru").
[ProtoContract]
public class LocalizationData
{
    [ProtoMember(1)] public Dictionary<string, string> termData = new Dictionary<string, string>();
}
