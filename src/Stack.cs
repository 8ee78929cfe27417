/*
 * Declares an empty Stack class in the toolkit namespace.
 */
using UnityEngine;
using MeEngine;
namespace EvlaTix.BoardGameToolkit
{
    public class Stack
    {
    }
}
