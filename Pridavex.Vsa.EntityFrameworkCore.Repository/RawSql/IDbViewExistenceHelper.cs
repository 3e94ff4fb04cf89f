using Microsoft.EntityFrameworkCore.Metadata;
using System.Threading.Tasks;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.RawSql;

/// <summary>
/// A false result means querying the type failed, for example because the backing view is missing.
/// </summary>
public interface IDbViewExistenceHelper
{
    /// <summary>
    /// Tests if a type can be queried without an exception indicating an error with the type definition.
    /// </summary>
    /// <param name="entityType"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    Task<bool> IsExist<T>(T entityType) where T : IEntityType;
}
