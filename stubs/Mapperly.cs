// Stand-in for the framework's Mapperly integration (Volo.Abp.Mapperly): the mapper base classes
// and the extra-properties marker, with only the members that the mappers call.
using System;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Mapperly;

public abstract class MapperBase<TSource, TDestination> : ITransientDependency
{
    public abstract TDestination Map(TSource source);

    public abstract void Map(TSource source, TDestination destination);

    public virtual void AfterMap(TSource source, TDestination destination)
    {
    }
}

public abstract class TwoWayMapperBase<TSource, TDestination> : MapperBase<TSource, TDestination>
{
    public abstract TSource ReverseMap(TDestination destination);

    public abstract void ReverseMap(TDestination destination, TSource source);
}

/// <summary>Marks a mapper whose types carry extra properties.</summary>
[AttributeUsage(AttributeTargets.Class)]
public class MapExtraPropertiesAttribute : Attribute
{
}
