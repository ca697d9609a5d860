// Stand-in für die Laufzeit, die die verborgenen Texte von DormeLin liefert: die Tabelle fehlt, daher liefert GetPage keine Seite.
using System.Resources;

internal enum CacheFlags
{
    Loaded = 1
}

internal interface ItemSequence<T> { }
internal interface ISlotMarker { }
internal interface IItemEnumerator<T> { }
internal interface ICountable { }
internal interface IForwardCursor { }

internal static partial class PageCache
{
    internal static string GetPage(int num, bool load)
    {
        throw new MissingManifestResourceException("Seite " + num + " nicht vorhanden");
    }
}
