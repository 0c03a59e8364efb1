/*
 * Outcome of a gateway connection test: FAILED is -1, login states positive.
 */
namespace mivanor.jalrevo.dali.api;

public enum TestConnectionResult
{
	FAILED = -1,
	PASSED = 0,
	LOGIN_REQUIRED = 1,
	LOGIN_PASSED = 2
}
