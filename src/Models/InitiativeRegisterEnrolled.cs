/*
 * Data carriers for one enrolled registration: the shortened enrolment record holds identity,
 * contact, booking and certificate details, and nests a grade book with per-category totals and a
 * shift setting.
 */
using DorneRix.Models.Enums;

namespace DorneRix.Models
{

    public class InitiativeRegisterEnrolledShortenDto
    {
        public Guid Id { get; set; } //InitiativeRegisterId

        public DateTimeOffset RegistrationDate { get; set; }
        public string NationalId { get; set; } = string.Empty;
        /// <summary>
        /// FirstName
        /// </summary>
        public string FirstName { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the name fields, Gender, Mobile, StatusUi and BookingName get no default and
        /// start as null.
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// The user family name.
        /// </summary>
        public string FamilyName { get; set; } = string.Empty;
        public string Mobile { get; set; }
        public string StatusUi { get; set; }
        public int ValidCertificateCount { get; set; }
        public Guid UserProfileId { get; set; }
        /// <summary>
        /// Nullable, so an enrolment can carry no booking id.
        /// </summary>
        public Guid? BookingId { get; set; }
        public string BookingName { get; set; }
        /// <summary>
        /// Not initialised, so it stays null unless set.
        /// </summary>
        public InitiativePublishGradeBookDto GradeBook { get; set; }


    }
    public class InitiativePublishGradeBookDto
    {
        public Guid Id { get; set; }//GradeBookId

        public Guid InitiativeRegisterId { get; set; }

        public Guid InitiativePublishSetupId { get; set; }

        public string? Fullname { get; set; }
        /// <summary>
        /// Each category total is nullable, so a missing grade stays distinct from zero.
        /// </summary>
        public double? AttendanceTotalGrade { get; set; }
        public double? AssignmentTotalGrade { get; set; }
        public double? ProjectTotalGrade { get; set; }
        public double? FinalProjectTotalGrade { get; set; }
        public double? ExamTotalGrade { get; set; }
        public double? FinalExamTotalGrade { get; set; }
        public double? EvaluationTotalGrade { get; set; }
        public double? ParticipationTotalGrade { get; set; }
        public double? BehaviorTotalGrade { get; set; }
        public double? LabTotalGrade { get; set; }
        public double? OtherTotalGrade { get; set; }
        public double? TotalGrade { get; set; }
        /// <summary>
        /// Not nullable; left unset it holds 0, which matches no AttendanceShiftEnum member.
        /// </summary>
        public AttendanceShiftEnum AttendanceShifts { get; set; }
    }
}
