<%@ Page Language="C#" Inherits="TeachBookManager.index" %>
<!-- #include file="header.inc" -->
<h2>教材库存</h2>
<form method="get">书名：<input name="keyword" value="<%: keyword %>" /> <input type="submit" value="搜索" /></form>
<form method="post">
<table border="1">
<tr><th>选择</th><th>编号</th><th>书名</th><th>分类</th><th>数量</th><th>入库日期</th><th>签收人</th><th>送书人</th><th>备注</th><th>版权</th><th>录入人编号</th><th>操作</th></tr>
<% foreach (var b in bookstorelist) { %>
<tr><td><input type="checkbox" name="del" value="<%= b.id %>" /></td><td><%= b.id %></td><td><%: b.bookname %></td><td><%= b.sortid %></td><td><%= b.counts %></td><td><%= b.datetime.ToString("yyyy-MM-dd") %></td><td><%: b.signer %></td><td><%: b.sender %></td><td><%: b.note %></td><td><%: b.copyright %></td><td><%= b.uid %></td><td><a href="bookstoreedit.aspx?id=<%= b.id %>">编辑</a> <a href="bookout.aspx?id=<%= b.id %>">出库记录</a></td></tr>
<% } %>
</table>
<p><input type="submit" value="删除所选" /></p>
</form>
<p>共 <span id="total"><%= total %></span> 本，<span id="pagecount"><%= pagecount %></span> 页：<% for (int i = 1; i <= pagecount; i++) { %><a href="index.aspx?pageid=<%= i %>&amp;keyword=<%: Server.UrlEncode(keyword) %>"><%= i %></a> <% } %></p>
</body></html>
