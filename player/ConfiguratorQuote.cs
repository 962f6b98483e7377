// The configurator's design record and the quote senders.
using UnityEngine;

public static partial class Configurator
{
    static void Quote(bool shelter)
    {
    }
}
