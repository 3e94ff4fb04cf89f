/*
 * Resource filter that runs before an action: it finds the EF entity type named by the action's
 * return type and answers 501 when the view helper reports that entity's view missing. Actions
 * whose return type names no entity, or a type outside the model, run without the check. The
 * context and helper are resolved from request services on each request.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.RawSql;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.OData;

namespace Pridavex.Vsa.Api.Odata.Web.Filters;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
public class DbViewMustExistAttribute : Attribute, IAsyncResourceFilter
{
    /// <summary>
    /// The view name is only documentation at the use site; the check finds the entity from the
    /// action's return type.
    /// </summary>
    public DbViewMustExistAttribute(string? viewName = null)
    {
    }

    public async Task OnResourceExecutionAsync(
        ResourceExecutingContext context,
        ResourceExecutionDelegate next)
    {
        var descriptor = context.ActionDescriptor as ControllerActionDescriptor;
        // Generic arguments of the declared return type. They are null when the descriptor is not
        // a controller action and empty for a non-generic type; in either case the action runs
        // unchecked.
        var returnTypeArguments = descriptor?.MethodInfo.ReturnType.GenericTypeArguments;

        if (returnTypeArguments != null && !returnTypeArguments.Any())
        {
            await next();   
            return;
        }
        
        // Unwraps one more level. For Task<IQueryable<VDisk>> this gives [VDisk], so VDisk's full
        // name is used; for Task<VDisk> it is empty, so VDisk itself is used.
        var innerTypeArguments = returnTypeArguments?[0].GenericTypeArguments;

        var fullyQualifiedEntityName = innerTypeArguments != null && innerTypeArguments.Any()
            ? innerTypeArguments?[0].FullName
            : returnTypeArguments?[0].FullName;
        
        if (fullyQualifiedEntityName == null)
        {
            await next();
            return;
        }

        var vsaContext = (VsaContextApplication)context.HttpContext.RequestServices
            .GetService(typeof(VsaContextApplication))!;

        var efType = vsaContext.Model.FindEntityType(fullyQualifiedEntityName);

        // A type that is no entity of the model has no view to check either.
        if (efType == null)
        {
            await next();
            return;
        }
        
        var viewExistenceService = (IDbViewExistenceHelper)context.HttpContext.RequestServices
            .GetService(typeof(IDbViewExistenceHelper))!;
        
        var viewExists = await viewExistenceService.IsExist(efType); 
        
        if (!viewExists)
        {
            var error = new ODataError
            {
                Message = $"Db View doesn't exist for the entity {efType.ShortName()}",
                ErrorCode = "501"
            };
            
            var response = context.HttpContext.Response;
            // Writing the body without calling next ends the pipeline here, so the action never
            // runs.
            response.StatusCode = StatusCodes.Status501NotImplemented;
            
            await response.WriteAsync(error.ToString());
            return;
        }
        
        await next();
    }
}
