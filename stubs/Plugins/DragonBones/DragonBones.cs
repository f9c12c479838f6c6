// Stand-in for the DragonBones animation plug-in: the game imports its namespace and uses nothing from it.
namespace DragonBones
{
}
