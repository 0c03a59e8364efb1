/*
 * Declares a public class with no fields, properties or methods.
 */
namespace mivanor.jalrevo.dali.ems.imp
{
    public class EMSSQLiteStorage
    {
    }
}
