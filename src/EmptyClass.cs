/// <summary>
/// An internal class with no fields, methods or other members.
/// </summary>
internal class EmptyClass
{
}
