/*
 * Declares an empty public class with no fields, methods or behavior.
 */
namespace MVZAdministrationClasses
{
    public class Class1
    {
    }
}
