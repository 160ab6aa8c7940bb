/*
 * Declares the class CaseLockedInRepository, which has no members and holds no state.
 */
namespace GALVOMEX.Reports
{
    class CaseLockedInRepository
    {
    }
}
