using System;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Security.Claims;
using Pridavex.Vsa.Api.Odata.Common;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;

public class VsaContextApplication : VsaContext
{
    public VsaContextApplication(DbContextOptions options, IUserPrincipalResolverService userPrincipalResolver) : base(options)
    {
        _userPrincipalFunc = userPrincipalResolver.GetUser;
    }

    /// <summary>
    /// Setting the DataContext for queries where type needs to be converted to the backend SQL data type
    /// Used in manual provider classes to filter the results
    /// </summary>
    /// <param name="builder"></param>
    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);
        // These are stored as decimal in SQL. The conversion lets the filter providers compare ids
        // in the backend type.
        builder.Entity<IncidentsFilterList>().Property(_ => _.IncidentId).HasConversion<decimal>();
        builder.Entity<OrganizationFilterList>().Property(_ => _.OrgId).HasConversion<decimal>();
        builder.Entity<MachineFilterList>().Property(_ => _.AgentGuid).HasConversion<decimal>();
        // The derived context drops the computed strings from AppSession, so they are never read
        // or written through it.
        builder.Entity<AppSession>().Ignore(_ => _.AdminScopeStr).Ignore(_=> _.PartitionStr);

        // The filter is evaluated per query through UserPrincipal. Each context therefore sees
        // only the current user's partition, and IgnoreQueryFilters removes that limit.
        builder.Entity<VAgent>()
            .HasQueryFilter(p => p.PartitionId == UserPrincipal.GetVsaUserPartitionId())
            .HasKey(_ => _.AgentId);

        builder.Entity<VLicenseInfo>()
            .HasQueryFilter(_ => _.PartitionId == UserPrincipal.GetVsaUserPartitionId())
            .HasKey(_ => _.LicenseInfoId);
        
        // Licenses join to agents on AgentId, which is the key configured above rather than a
        // separate alternate key.
        builder.Entity<VLicenseInfo>()
            .HasOne(_ => _.Agent)
            .WithMany(_ => _.Licenses)
            .HasForeignKey(_ => _.AgentId)
            .HasPrincipalKey(_ => _.AgentId);

        builder.Entity<VAgent>()
            .Navigation(_ => _.Licenses)
            .UsePropertyAccessMode(PropertyAccessMode.Property);

        // Need this to apply partition id filter to target VsaDataContext application models for tables without Entity Framework Models
        // Using expression trees to modify expression with value from claim principal
        // Note could not get the linq to work with strings, so just match to the start of "V".
        ApplyPartitionIdQueryFilter(builder,
            repositoryAssembly: this.GetType().Assembly); // Models defined in Repository Assembly
    }

    /// <summary>
    /// Applies partitionId query filter to Entity Framework Core Types that are assumed to
    /// have an equal predicate of partitionId.
    /// </summary>
    /// <param name="builder"></param>
    /// <param name="repositoryAssembly"></param>
    protected void ApplyPartitionIdQueryFilter(ModelBuilder builder, Assembly repositoryAssembly)
    {
        // Only keyless types whose names start with "V" are treated as partitioned views. Other
        // entities are skipped.
        foreach (var entityItem in repositoryAssembly.DefinedTypes.Where((t => t.Name.StartsWith("V") && t.CustomAttributes.Any((a=> a.AttributeType == typeof(KeylessAttribute))))))
        {            
            var partitionPropertyInfo = entityItem.GetDeclaredProperty("PartitionId");

            // Types with no string PartitionId declared directly on them are skipped. Inherited or
            // non-string properties are never filtered.
            if (partitionPropertyInfo == null || partitionPropertyInfo.PropertyType != typeof(string))
                continue;

            // This is looked up by name. If there were overloads, GetMethod would throw an
            // AmbiguousMatchException.
            var getPartitionIdMethodInfo = typeof(ClaimsPrincipalExtensions).GetMethod(nameof(ClaimsPrincipalExtensions.GetVsaUserPartitionId));

            // https://stackoverflow.com/questions/33157876/query-filtering-for-specific-type/33158563#33158563
            // Reflection to build this lambda expression:
            // LambdaExpression p=> p.PartitionId == UserPrincipal.GetVsaUserPartitionId();

            Expression<Func<ClaimsPrincipal>> userLambdaExpression = () => _userPrincipalFunc();

            // Need to invoke the lambda expression assigned to "UserPrincipal" for Entity Framework Core to recalculate the value and not cache
            var principalLambdaBody = Expression.Invoke(userLambdaExpression);

            // The parameter is typed to the entity itself, so the lambda is Func<entity,bool>,
            // which is what HasQueryFilter expects.
            var entityParameter = Expression.Parameter(entityItem,"entityItem");
            var lambdaType = typeof(Func<,>).MakeGenericType(entityItem, typeof(bool));

            // Creates generic expression type tree for a lambda with reference to user claims partition id
            var partitionFilterLambda = Expression.Lambda(lambdaType, Expression.Equal(
                Expression.Property(entityParameter,partitionPropertyInfo),
                Expression.Call(getPartitionIdMethodInfo, principalLambdaBody)),
                parameters: entityParameter); // Only matched predicate parameters included
            
            // This overwrites any query filter already on the type. VAgent and VLicenseInfo
            // receive the same predicate again if they match.
            builder.Entity(entityItem).HasQueryFilter(partitionFilterLambda);
        }
    }

    /// <summary>
    /// This is resolved on every access, so it reflects the request's current user rather than the
    /// one present at model build.
    /// </summary>
    private ClaimsPrincipal UserPrincipal => _userPrincipalFunc();
    private readonly Func<ClaimsPrincipal> _userPrincipalFunc;
}
