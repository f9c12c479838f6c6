/*
 * Adds nothing of its own and behaves exactly like Ladder.
 */
using UnityEngine;

public class Ladder2 : Ladder
{

}
