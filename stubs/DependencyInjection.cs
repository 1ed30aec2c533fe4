// Stand-in for the framework's dependency injection marker (Volo.Abp.DependencyInjection):
// a type marked with it is created anew for each use.
namespace Volo.Abp.DependencyInjection;

public interface ITransientDependency
{
}
