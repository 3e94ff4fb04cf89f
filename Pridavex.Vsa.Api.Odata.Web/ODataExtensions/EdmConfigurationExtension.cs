/*
 * Attaches OData Core description annotations to an EDM model: it registers references to the
 * OASIS Capabilities and Core vocabularies, then describes the "Agents" entity set and the AgentId
 * property of the Agent type.
 */
using Microsoft.OData.Edm;

using Microsoft.OData.Edm.Vocabularies;
using Microsoft.OData.Edm.Vocabularies.V1;



namespace Pridavex.Vsa.Api.Odata.Web.ODataExtensions;
public static class EdmConfigurationExtension
{
    public static void ExtendEdmModelWithMsDescriptions(this IEdmModel edmModel)
    {

        var oasisCapabilitiesRef = new EdmReference(new Uri("https://oasis-tcs.github.io/odata-vocabularies/vocabularies/Org.OData.Capabilities.V1.xml"));
        oasisCapabilitiesRef.AddInclude(new EdmInclude("Org.OData.Capabilities.V1", "Org.OData.Capabilities.V1"));
        var oasisCoreRef = new EdmReference(new Uri("https://oasis-tcs.github.io/odata-vocabularies/vocabularies/Org.OData.Core.V1.xml"));
        oasisCoreRef.AddInclude(new EdmInclude("Org.OData.Core.V1", "Org.OData.Core.V1"));
        edmModel.SetEdmReferences(new[] { oasisCapabilitiesRef, oasisCoreRef });

        IEdmEntitySet? agentEntitySet = edmModel.EntityContainer.FindEntitySet("Agents");
        // The vocabulary references stay set even when this early return skips all annotations.
        if (agentEntitySet == null)
            return;

        var agentSetDescription = new EdmVocabularyAnnotation(agentEntitySet, CoreVocabularyModel.DescriptionTerm, new EdmStringConstant("Agents Set"));

        // First throws when no schema element is named "Agent"; a match that is not an entity type
        // becomes null here.
        var agent = edmModel.SchemaElements.First(a => a.Name == "Agent") as IEdmEntityType;

        //we want to apply this text to the agentId field
        var property = agent?.FindProperty("AgentId");

        if (property != null)
        {
            var agentIdDescription = new EdmVocabularyAnnotation(property, CoreVocabularyModel.DescriptionTerm, new EdmStringConstant("A globally unique identifier for a Machine Id.Group Id account and its corresponding agent"));

            var edmModelMutable = edmModel as EdmModel;
            // The set description is stored only when AgentId exists, and only if the model is a
            // mutable EdmModel; otherwise nothing is written.
            edmModelMutable?.SetVocabularyAnnotation(agentSetDescription);
            edmModelMutable?.SetVocabularyAnnotation(agentIdDescription);
        }
    }
}
