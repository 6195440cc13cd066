/*
 * Event keys for the success or error of authentication and of the deploy request.
 */
namespace engine.controllers
{
    public enum NetworkEventType
    {
        AUTH_COMPLETE,
        AUTH_ERROR,
        GET_DEPLOY_COMPLETE,
        GET_DEPLOY_ERROR
    }
}
