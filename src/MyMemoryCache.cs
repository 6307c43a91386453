/*
 * Shared cache capped at 1024 size units, where every entry must declare a size.
 */
using Microsoft.Extensions.Caching.Memory;

namespace DorneRix;

public class MyMemoryCache
{
    public MemoryCache Cache { get; } = new MemoryCache(new MemoryCacheOptions
    {
        SizeLimit = 1024
    });
}
