using System.Threading.Tasks;

namespace EvdaNex.Repository;

public interface IProviderAsync<T>
{
    Task<T> ProvideAsync();
}
