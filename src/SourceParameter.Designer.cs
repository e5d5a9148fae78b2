#pragma warning disable 1591

using System.Data;

partial class SourceParameter
{
    private string selectedField;
    private bool all;
    private DataTable fields;
    private HostedForm views;
}
