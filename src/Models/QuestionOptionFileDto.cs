/*
 * Configures a file-upload question: label, placeholder, accepted file kind, optional size cap in
 * megabytes and a file count limit.
 */
using DorneRix.Models.Enums;

namespace DorneRix.Models;

public class QuestionOptionFileDto
{
    public Guid Id { get; set; }

    public string? Label { get; set; }

    public string? PlaceHolder { get; set; }

    public FileAcceptType FileAcceptType { get; set; }

    public decimal? MaxSizeInMb { get; set; }

    public int MaxFileCount { get; set; }
}
