// Stand-in for the Ricimi UI kit: the game imports its namespace and uses nothing from it.
namespace Ricimi
{
}
