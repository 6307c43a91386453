/*
 * Carries an evaluation of an initiative registration: the evaluated profile, the registration,
 * the form template used, and answers keyed by Guid.
 */
namespace DorneRix.Commands;

public class CreateInitiativeRegisterEvaluationCommand
{
    public CreateInitiativeRegisterEvaluationCommand(Guid evaluatedUserProfileId, Guid initiativeRegisterId, Guid formTemplateId, Dictionary<Guid, string> fill)
    {
        EvaluatedUserProfileId = evaluatedUserProfileId;
        InitiativeRegisterId = initiativeRegisterId;
        FormTemplateId = formTemplateId;
        Fill = fill;
    }

    public Guid EvaluatedUserProfileId { get; set; }
    public Guid InitiativeRegisterId { get; set; }
    public Guid FormTemplateId { get; set; }
    /// <summary>
    /// Unlike the register command's Fill, this is required and not nullable.
    /// </summary>
    public Dictionary<Guid, string> Fill { get; set; }
}
