<%@ Page Language="C#" Inherits="TeachBookManager.login" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><title>登录</title></head>
<body>
<h1>登录</h1>
<p><%= msg %></p>
<form method="post">
<p>用户名：<input name="username" /></p>
<p>密码：<input type="password" name="password" /></p>
<p><input type="submit" value="登录" /></p>
</form>
</body></html>
