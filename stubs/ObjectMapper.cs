// Stand-in for the host's object mapper (Volo.Abp.ObjectMapping): finds the mapper class for a
// pair of types in the given assemblies, creates it and runs it, then AfterMap.
using System;
using System.Linq;
using System.Reflection;
using Volo.Abp.Mapperly;

namespace Volo.Abp.ObjectMapping;

public class ObjectMapper
{
    private readonly Assembly[] _assemblies;

    public ObjectMapper(params Assembly[] assemblies)
    {
        _assemblies = assemblies;
    }

    public TDestination Map<TSource, TDestination>(TSource source)
    {
        if (Find(typeof(MapperBase<TSource, TDestination>)) is MapperBase<TSource, TDestination> mapper)
        {
            var destination = mapper.Map(source);
            mapper.AfterMap(source, destination);
            return destination;
        }

        return Reverse<TSource, TDestination>().ReverseMap(source);
    }

    public TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
    {
        if (Find(typeof(MapperBase<TSource, TDestination>)) is MapperBase<TSource, TDestination> mapper)
        {
            mapper.Map(source, destination);
            mapper.AfterMap(source, destination);
        }
        else
        {
            Reverse<TSource, TDestination>().ReverseMap(source, destination);
        }

        return destination;
    }

    private TwoWayMapperBase<TDestination, TSource> Reverse<TSource, TDestination>()
    {
        return Find(typeof(TwoWayMapperBase<TDestination, TSource>)) as TwoWayMapperBase<TDestination, TSource>
               ?? throw new InvalidOperationException(
                   $"No mapper from {typeof(TSource).FullName} to {typeof(TDestination).FullName}.");
    }

    /// <summary>
    /// Mappers are found by scanning the given assemblies and created with Activator on every call,
    /// unlike ABP, which resolves them from its dependency injection container.
    /// </summary>
    private object? Find(Type mapperType)
    {
        var type = _assemblies.SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => !t.IsAbstract && mapperType.IsAssignableFrom(t));
        return type == null ? null : Activator.CreateInstance(type);
    }
}
