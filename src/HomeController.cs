/*
 * Empty subclass of BaseController, so all of its behaviour is inherited.
 */
using UnityEngine;
using Bravivio;

public class HomeController : BaseController
{
}
