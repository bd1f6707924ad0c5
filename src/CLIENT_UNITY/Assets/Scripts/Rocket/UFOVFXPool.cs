/*
 * Specialises the generic ObjectPool for UFODropVFX without adding members.
 */
namespace RocketGame
{
	public class UFOVFXPool : ObjectPool<UFODropVFX>
	{
	}
}
