/*
 * Names one evaluated profile within a registration, with an optional evaluation form template.
 */
namespace DorneRix.Models;


public class InitiativeRegisterEvaluationsDto
{
    public Guid InitiativeRegisterId { get; set; }
    public Guid? EvaluationFormTemplateId { get; set; }
    public Guid EvaluatedUserProfileId { get; set; }
    public string EvaluatedName { get; set; } = string.Empty;
    
}
