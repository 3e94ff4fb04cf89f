using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.OData;
using Microsoft.AspNetCore.OData.Query;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.Api.Odata.Common;
using Pridavex.Vsa.Api.Odata.Web.Authentication;
using Pridavex.Vsa.Api.Odata.Web.ODataExtensions;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Pridavex.Vsa.EntityFrameworkCore.Repository.RawSql;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddDbContext<VsaContextApplication>(options =>
    options.UseSqlServer(builder.Configuration.GetConnectionString("VSA")));
builder.Services.AddHttpContextAccessor();
builder.Services.AddScoped<IUserPrincipalResolverService, UserPrincipalResolverService>();

builder.Services.AddScoped<IVsaSessionProvider, VsaSessionProvider>();
builder.Services.AddScoped<IVsaReportSessionProvider, VsaReportSessionProvider>();
builder.Services.AddScoped<IVsaAgentIdFilterProvider, VsaAgentIdFilterProvider>();
builder.Services.AddScoped<IVsaTicketIdFilterProvider, VsaTicketIdFilterProvider>();
builder.Services.AddScoped<IVsaIncidentIdFilterProvider, VsaIncidentIdFilterProvider>();
builder.Services.AddScoped<IVsaOrgIdFilterProvider, VsaOrgIdFilterProvider>();
builder.Services.AddScoped<IFilteredByAgentIdListProvider, FilteredByAgentIdListProvider>();
builder.Services.AddScoped<IFilteredByIncidentIdListProvider, FilteredByIncidentIdListProvider>();
builder.Services.AddScoped<IFilteredByLegacyTicketIdListProvider, FilteredByLegacyTicketIdListProvider>();
builder.Services.AddScoped<IFilteredByOrganizationIdListProvider, FilteredByOrganizationIdListProvider>();
builder.Services.AddScoped<IDbCommandHelper, DbCommandHelper>();
builder.Services.AddScoped<IDbViewExistenceHelper, DbViewExistenceHelper>();

// These named clients are fetched by these exact names through IHttpClientFactory, so a rename
// must match every CreateClient call that asks for them.
builder.Services.AddHttpClient("VSA_API");
builder.Services.AddHttpClient("VSA_PAT_API");

const string vsaSessionScheme = "VsaSession";
// Every request is authenticated by the VsaSession handler, but AddAuthorization sets no fallback
// policy, so only endpoints that require authorization turn anonymous callers away.
builder.Services.AddAuthentication(vsaSessionScheme)
    .AddScheme<AuthenticationSchemeOptions, VsaSessionAuthenticationHandler<AuthenticationSchemeOptions>>(vsaSessionScheme, null);
builder.Services.AddAuthorization();

var edmModel = EdmModelBuilder.GetEdmModelV1();
edmModel.ExtendEdmModelWithMsDescriptions();

// Every action's IQueryable gets the OData query options, which EF Core translates to SQL.
builder.Services.AddControllers(options => options.Filters.Add(new EnableQueryAttribute()))
    .AddOData(options => options.EnableQueryFeatures().AddRouteComponents("odata/v1", edmModel));
builder.Services.AddSwaggerGen();

var app = builder.Build();

// An unhandled exception re-runs the request at /error, so some endpoint must answer that path.
app.UseExceptionHandler("/error");
app.UseSwagger();
// Authentication must come before authorization, which reads the user that authentication sets.
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();

app.Run();
