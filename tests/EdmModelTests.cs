using Microsoft.OData.Edm;
using Microsoft.OData.Edm.Vocabularies.V1;
using Pridavex.Vsa.Api.Odata.Web.ODataExtensions;
using Xunit;

namespace Backend.Tests;

public class EdmModelTests
{
    [Fact]
    public void PublishedModelNamesTypesWithoutPrefixHidesOrgRecordIdAndDescribesAgents()
    {
        var model = EdmModelBuilder.GetEdmModelV1();
        model.ExtendEdmModelWithMsDescriptions();

        var agents = model.EntityContainer.FindEntitySet("Agents");
        Assert.Equal("Agent", agents.EntityType().Name);
        Assert.Null(model.EntityContainer.FindEntitySet("MachineGroups").EntityType().FindProperty("OrgRecordId"));
        Assert.Equal("Agents Set", model.GetDescriptionAnnotation(agents));
    }
}
