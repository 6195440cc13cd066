/*
 * Declares WSAImagePickedResult as a class with no members.
 */
using UnityEngine;

public class WSAImagePickedResult {

}
