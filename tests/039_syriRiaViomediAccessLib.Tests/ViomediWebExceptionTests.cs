/*
 * Checks how TryParseOrOriginal handles a failed service call's response body. A JSON error body
 * becomes a ViomediWebException carrying its name, code and message. Any other non-empty text
 * becomes the exception's message. An empty body returns the original exception itself.
 */
using System;
using syriRia.ViomediAccessLib;
using Xunit;

public class ViomediWebExceptionTests
{
	[Fact]
	public void ServiceErrorBodyIsParsedAndCarriedInMessage()
	{
		var original = new Exception("(401) Unauthorized");
		var ex = Assert.IsType<ViomediWebException>(ViomediWebException.TryParseOrOriginal(original,
			"{\"name\":\"Unauthorized\",\"message\":\"Wrong password\",\"code\":401}"));
		Assert.True(ex.HasValues);
		Assert.Equal("Unauthorized", ex.Reason);
		Assert.Equal(401, ex.ErrorCode);
		Assert.Equal("Wrong password", ex.Message);
		Assert.Same(original, ex.OriginalException);
	}

	[Fact]
	public void UnparsableBodyIsKeptAsFallbackAndEmptyBodyGivesTheOriginal()
	{
		var original = new Exception("(500) Internal Server Error");
		var ex = Assert.IsType<ViomediWebException>(ViomediWebException.TryParseOrOriginal(original, "<html>down</html>"));
		Assert.False(ex.HasValues);
		Assert.Equal("<html>down</html>", ex.Message);
		// An empty body gives back the same exception object rather than a wrapper, which is why
		// Assert.Same is used here instead of IsType.
		Assert.Same(original, ViomediWebException.TryParseOrOriginal(original, ""));
	}
}
